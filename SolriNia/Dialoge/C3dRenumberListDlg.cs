/*
 * Shows a modal list of order, offer or lot ids read from the "*RENUMBER*" config tree and lets
 * the user pick one. The static ath_c3d_renumber_list stores the level to list in
 * "*RENUMBER_LIST*"/"ITEM" and opens the dialog. DlgInit and every selection change run the
 * defaults routine, which rebuilds the sorted id lists, corrects "ACT" to a listed id and sets the
 * controls. On confirm the chosen "ACT" is copied into the matching "*RENUMBER*" key, and a
 * recalculation may follow. All state passes through the config store, and m_defaults_is_running
 * stops list refills from feeding back into the selection handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriNia.Basics;
using DalreLor;

namespace SolriNia.Dialoge
{
    public class C3dRenumberListDlg : CplForm
    {
        #region Collections ********************************************************************************
        #endregion -----------------------------------------------------------------------------------------

        #region Attributes *********************************************************************************
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label order_lbl;
        private System.Windows.Forms.Label offer_lbl;
        private System.Windows.Forms.Label item_lbl;
        private System.Windows.Forms.ListBox items_lb;
        private System.Windows.Forms.Label msg_lbl;
        private System.Windows.Forms.PictureBox error_pb;
        #endregion -----------------------------------------------------------------------------------------

        #region Construction *******************************************************************************
        public C3dRenumberListDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }
        #endregion -----------------------------------------------------------------------------------------

        #region CplForm Overrides **************************************************************************
        /// <summary>
        /// Sets the title, help topic and name, applies the button resources and help texts, and
        /// then builds the list. The list is built last, so the labels and list it fills already
        /// exist with their resources set.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("ATH_C3D_093", "Übersicht");
            m_helpTopic = "~_ST3D_RENUMBER";
            m_bez = "C3D_RENUMBER_LIST";
            setRscMAP();
            setHelpMAP();


            ath_c3d_renumber_list_defaults();
        }

        /// <summary>
        /// Each entry pairs an inherited button's Name with a resource key and a German fallback
        /// text, and upd then receives the whole Controls collection under the "RSC" tag.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_C3D_094", "Übernehmen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen")); 
            upd("RSC", Controls);
        }

        /// <summary>
        /// Help texts use the same name, key and fallback pattern as the resource map, but no upd
        /// call follows here.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));

            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        #endregion ----------------------------------------------------------------------------------------
        #region Events *************************************************************************************
        /// <summary>
        /// Wired in InitializeComponent, this also fires when the defaults routine clears and
        /// refills items_lb or sets SelectedIndex, and the guard in the action method absorbs those
        /// calls.
        /// </summary>
        private void lb_items_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_c3d_renumber_list_action("items");
        }

        /// <summary>
        /// Rebuilds the same three id lists the defaults routine builds, with the same empty-key
        /// removal and sort, so a list position maps back to the id shown there. Example: REF keys
        /// {"B","A",""} become {"A","B"}, and SelectedIndex 1 gives "B".
        /// </summary>
        private void ath_c3d_renumber_list_action(string key)
        {
            // Stops the handler while the defaults routine changes the list, because writing "ACT"
            // then would record intermediate selections.
            if (m_defaults_is_running) { return; }

            string item = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER_LIST*", "ITEM" }, ref item);

            string order_id = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "ORDER" }, ref order_id);

            string offer_id = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "OFFER" }, ref offer_id);

            string lot_id = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "LOT" }, ref lot_id);

            // REF is nested as order id → offer id → "LOT" list, and every list below is derived
            // from it.
            DataItem refs = DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "REF" });

            object[] order_ids = new object[0];
            if (refs != null) { refs.getKeyList(ref order_ids); }
            // The empty key is dropped before sorting, so positions match the items the defaults
            // routine put in the list box.
            order_ids = CplArray.Remove(order_ids, "");
            Array.Sort(order_ids);

            object[] offer_ids = new object[0];
            // Offers are taken only under the order currently stored in "*RENUMBER*", not under
            // the one being picked.
            if (refs != null && refs.get(order_id) != null) { refs.get(order_id).getKeyList(ref offer_ids); }
            offer_ids = CplArray.Remove(offer_ids, "");
            Array.Sort(offer_ids);

            string[] lot_ids = new string[0];
            if (refs != null)
            {
                // Lots are read as a string array at path order, offer, "LOT", so they are
                // compared and stored as strings, not as keys.
                refs.get(new object[] { order_id, offer_id, "LOT" }, ref lot_ids);
                Array.Sort(lot_ids);
            }

            if (key == "items")
            {
                if (item == "ORDER")
                {
                    // -1 means nothing is selected, for example right after Items.Clear, so no id
                    // is written.
                    if (items_lb.SelectedIndex != -1)
                    {
                        // The bound check keeps the index inside the rebuilt array if the config
                        // changed since the list was filled.
                        if (items_lb.SelectedIndex < order_ids.Length)
                        {
                            string id = (string)order_ids[items_lb.SelectedIndex];
                            // Storing the pick as "ACT" and rerunning the defaults routine
                            // refreshes the selection and the OK button state from that new value.
                            DalreLor.Main.cfgSet(new object[] { "*RENUMBER_LIST*", "ACT" }, id);
                            ath_c3d_renumber_list_defaults();
                        }
                    }
                }
                else if (item == "OFFER")
                {
                    if (items_lb.SelectedIndex != -1)
                    {
                        if (items_lb.SelectedIndex < offer_ids.Length)
                        {
                            string id = (string)offer_ids[items_lb.SelectedIndex];
                            DalreLor.Main.cfgSet(new object[] { "*RENUMBER_LIST*", "ACT" }, id);
                            ath_c3d_renumber_list_defaults();
                        }
                    }
                }
                else if (item == "LOT")
                {
                    if (items_lb.SelectedIndex != -1)
                    {
                        if (items_lb.SelectedIndex < lot_ids.Length)
                        {
                            string id = lot_ids[items_lb.SelectedIndex];
                            DalreLor.Main.cfgSet(new object[] { "*RENUMBER_LIST*", "ACT" }, id);
                            ath_c3d_renumber_list_defaults();
                        }
                    }
                }
            }
        }
        #endregion ----------------------------------------------------------------------------------------

        #region Methods ************************************************************************************

        /// <summary>
        /// Reads the current level and ids, makes "ACT" point at a listed id, and fills the labels,
        /// list and buttons for that level. The flag is held for the whole method so selection
        /// events raised here are ignored.
        /// </summary>
        private void ath_c3d_renumber_list_defaults()
        {
            m_defaults_is_running = true;


            //Abrufen der Parameter
            string item = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER_LIST*", "ITEM" }, ref item);

            string order_id = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "ORDER" }, ref order_id);

            string offer_id = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "OFFER" }, ref offer_id);

            string lot_id = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "LOT" }, ref lot_id);


            DataItem refs = DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "REF" });

            object[] order_ids = new object[0];
            if (refs != null) { refs.getKeyList(ref order_ids); }
            order_ids = CplArray.Remove(order_ids, "");
            Array.Sort(order_ids);

            object[] offer_ids = new object[0];
            if (refs != null && refs.get(order_id) != null) { refs.get(order_id).getKeyList(ref offer_ids); }
            offer_ids = CplArray.Remove(offer_ids, "");
            Array.Sort(offer_ids);

            string[] lot_ids = new string[0];
            if (refs != null)
            {
                refs.get(new object[] { order_id, offer_id, "LOT" }, ref lot_ids);
                Array.Sort(lot_ids);
            }

            string act_id = "";
            DalreLor.Main.cfgGet(new object[] { "*RENUMBER_LIST*", "ACT" }, ref act_id);

            // If the stored "ACT" is not among the ids of the current level, it falls back to the
            // first sorted id, or to "" when the list is empty. Example: ACT "X" with lots
            // {"L1","L2"} becomes "L1".
            if (item == "ORDER")
            {
                if (!CplArray.Contains(order_ids, act_id))
                {
                    act_id = order_ids.Length > 0 ? (string)order_ids[0] : "";
                }
            }
            else if (item == "OFFER")
            {
                if (!CplArray.Contains(offer_ids, act_id))
                {
                    act_id = offer_ids.Length > 0 ? (string)offer_ids[0] : "";
                }
            }
            else if (item == "LOT")
            {
                if (!CplArray.Contains(lot_ids, act_id))
                {
                    act_id = lot_ids.Length > 0 ? lot_ids[0] : "";
                }
            }
            // Written back so ath_c3d_renumber_list finds a listed id after OK, even if the user
            // never changed the selection.
            DalreLor.Main.cfgSet(new object[] { "*RENUMBER_LIST*", "ACT" }, act_id);

            // Order level: the order and offer labels are left empty because no parent context
            // applies.
            if (item == "ORDER")
            {
                order_lbl.Text = "";
                offer_lbl.Text = "";
                item_lbl.Text = DalreLor.Main.msgGet("ATH_C3D_091", "Auftrag");
                items_lb.Items.Clear();
                foreach (object id in order_ids)
                {
                    items_lb.Items.Add(id);
                }
                if (act_id.Length > 0)
                {
                    // The index is looked up in the same sorted array that filled the list, so it
                    // selects the matching row.
                    int index = CplArray.Contains(order_ids, act_id) ? CplArray.IndexOf(order_ids, act_id) : -1;
                    if (index != -1) { items_lb.SelectedIndex = index; }
                    // The list is usable only with more than one choice, and OK is usable only
                    // when "ACT" differs from the stored order. Example: stored "A", ACT "A" gives
                    // a disabled OK.
                    items_lb.Enabled = order_ids.Length > 1;
                    btn_OK.Enabled = order_id.Equals(act_id) ? false : true;
                }
                else
                {
                    // An empty "ACT" here means the id list was empty, so nothing can be picked or
                    // confirmed.
                    items_lb.Enabled = false;
                    btn_OK.Enabled = false;
                }
                // The message label and warning icon are hidden in every level branch.
                error_pb.Visible = msg_lbl.Visible = false;
            }
            else if (item == "OFFER")
            {
                // Offer level: the parent order is shown above the list, and the offer label is
                // cleared.
                order_lbl.Text = DalreLor.Main.msgGet("ATH_C3D_091", "Auftrag") + ": " + order_id;
                offer_lbl.Text = "";
                item_lbl.Text = DalreLor.Main.msgGet("ATH_C3D_082", "Angebot");
                items_lb.Items.Clear();
                foreach (object id in offer_ids)
                {
                    items_lb.Items.Add(id);
                }
                if (act_id.Length > 0)
                {
                    int index = CplArray.Contains(offer_ids, act_id) ? CplArray.IndexOf(offer_ids, act_id) : -1;
                    if (index != -1) { items_lb.SelectedIndex = index; }
                    items_lb.Enabled = offer_ids.Length > 1;
                    // OK stays disabled while the highlighted offer equals the stored one.
                    btn_OK.Enabled = offer_id.Equals(act_id) ? false : true;
                }
                else
                {
                    items_lb.Enabled = false;
                    btn_OK.Enabled = false;
                }
                error_pb.Visible = msg_lbl.Visible = false;
            }
            else if (item == "LOT")
            {
                // Lot level: both the parent order and the parent offer are shown.
                order_lbl.Text = DalreLor.Main.msgGet("ATH_C3D_091", "Auftrag") + ": " + order_id;
                offer_lbl.Text = DalreLor.Main.msgGet("ATH_C3D_082", "Angebot") + ": " + offer_id;
                item_lbl.Text = DalreLor.Main.msgGet("ATH_C3D_083", "Teilauftrag/Los");
                items_lb.Items.Clear();
                foreach (object id in lot_ids)
                {
                    items_lb.Items.Add(id);
                }
                if (act_id.Length > 0)
                {
                    int index = CplArray.Contains(lot_ids, act_id) ? CplArray.IndexOf(lot_ids, act_id) : -1;
                    if (index != -1) { items_lb.SelectedIndex = index; }
                    items_lb.Enabled = lot_ids.Length > 1;
                    // OK stays disabled while the highlighted lot equals the stored lot.
                    btn_OK.Enabled = lot_id.Equals(act_id) ? false : true;
                }
                else
                {
                    items_lb.Enabled = false;
                    btn_OK.Enabled = false;
                }
                error_pb.Visible = msg_lbl.Visible = false;
            }

            // Clearing the flag lets user selections reach the action method again.
            m_defaults_is_running = false;
        }

        #endregion

        #region Public ************************************************************************************

        //=====================================================================
        public static bool ath_c3d_renumber_list(string item)
        {
            // Entry point: item must be "ORDER", "OFFER" or "LOT" to fill the list, and it is
            // stored before the dialog is built so DlgInit can read it.
            DalreLor.Main.cfgSet(new object[] { "*RENUMBER_LIST*", "ITEM" }, item);

            C3dRenumberListDlg dlg = new C3dRenumberListDlg();
            // Preset to 99 so that only a dialog that ends with m_ret set to 1 counts as
            // confirmed.
            dlg.m_ret = 99;
            dlg.ShowDialog();
            if (dlg.m_ret == 1)
            {
                string order_id = "";
                DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "ORDER" }, ref order_id);

                string offer_id = "";
                DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "OFFER" }, ref offer_id);

                string lot_id = "";
                DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "LOT" }, ref lot_id);

                DataItem refs = DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "REF" });

                int app_type = 0;
                DalreLor.Main.cfgGet(new object[] { "*RENUMBER*", "APP" }, ref app_type);

                string act_id = "";
                DalreLor.Main.cfgGet(new object[] { "*RENUMBER_LIST*", "ACT" }, ref act_id);

                // The order level stores "ACT" as the new order. It then reads keys under the new
                // order and the still-stored offer, and recalculates only when "APP" is 0 and that
                // key list is not empty.
                if (item == "ORDER")
                {
                    DalreLor.Main.cfgSet(new object[] { "*RENUMBER*", "ORDER" }, act_id);
                    object[] offer_ids = new object[0];
                    if (refs != null)
                    {
                        if (refs.get(new object[] { act_id, offer_id }) != null) { refs.get(new object[] { act_id, offer_id }).getKeyList(ref offer_ids); }
                    }
                    if (app_type == 0 && offer_ids.Length > 0) { C3dRenumberDlg.ath_c3d_renumber_recalc(); }
                }
                else if (item == "OFFER")
                {
                    // The offer level stores "ACT" as the new offer and reads keys under the
                    // stored order and the new offer. It recalculates under the same "APP" 0 and
                    // non-empty rule.
                    DalreLor.Main.cfgSet(new object[] { "*RENUMBER*", "OFFER" }, act_id); 
                    object[] lot_ids = new object[0];
                    if (refs != null)
                    {
                        if (refs.get(new object[] { order_id, act_id }) != null) { refs.get(new object[] { order_id, act_id }).getKeyList(ref lot_ids); }
                    }
                    if (app_type == 0 && lot_ids.Length > 0) { C3dRenumberDlg.ath_c3d_renumber_recalc(); }
                }
                else if (item == "LOT")
                {
                    // The lot level stores only the new lot and never triggers a recalculation.
                    DalreLor.Main.cfgSet(new object[] { "*RENUMBER*", "LOT" }, act_id); 
                }
            }
            // The return value is true only for a confirmed dialog, whichever level was listed.
            return (dlg.m_ret == 1);
        }
        #endregion ------------------------------------------------------------------------------------------

        #region Windows Form Designer *************************************************************************
        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose the
        /// inherited controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts the inherited button panel and buttons and creates the labels, list and icon,
        /// and it wires SelectedIndexChanged. Each SetChildIndex(…, 0) moves a control to the
        /// front, so msg_lbl, set last, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C3dRenumberListDlg));
            this.order_lbl = new System.Windows.Forms.Label();
            this.offer_lbl = new System.Windows.Forms.Label();
            this.item_lbl = new System.Windows.Forms.Label();
            this.items_lb = new System.Windows.Forms.ListBox();
            this.msg_lbl = new System.Windows.Forms.Label();
            this.error_pb = new System.Windows.Forms.PictureBox();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).BeginInit();
            this.SuspendLayout();

            this.panel4.Location = new System.Drawing.Point(50, 291);
            this.panel4.Size = new System.Drawing.Size(254, 24);
            this.panel4.TabIndex = 0;

            this.btn_OK.Size = new System.Drawing.Size(99, 23);
            this.btn_OK.Text = "Übernehmen";

            this.btn_Cancel.Location = new System.Drawing.Point(102, 1);

            this.btn_Help.Location = new System.Drawing.Point(179, 1);

            this.order_lbl.AutoSize = true;
            this.order_lbl.Location = new System.Drawing.Point(12, 9);
            this.order_lbl.Name = "order_lbl";
            this.order_lbl.Size = new System.Drawing.Size(41, 13);
            this.order_lbl.TabIndex = 1;
            this.order_lbl.Text = "Auftrag";

            this.offer_lbl.AutoSize = true;
            this.offer_lbl.Location = new System.Drawing.Point(12, 32);
            this.offer_lbl.Name = "offer_lbl";
            this.offer_lbl.Size = new System.Drawing.Size(47, 13);
            this.offer_lbl.TabIndex = 2;
            this.offer_lbl.Text = "Angebot";

            this.item_lbl.AutoSize = true;
            this.item_lbl.Location = new System.Drawing.Point(12, 67);
            this.item_lbl.Name = "item_lbl";
            this.item_lbl.Size = new System.Drawing.Size(26, 13);
            this.item_lbl.TabIndex = 3;
            this.item_lbl.Text = "item";

            this.items_lb.FormattingEnabled = true;
            this.items_lb.Location = new System.Drawing.Point(12, 85);
            this.items_lb.Name = "items_lb";
            this.items_lb.Size = new System.Drawing.Size(336, 173);
            this.items_lb.TabIndex = 4;
            this.items_lb.SelectedIndexChanged += new System.EventHandler(this.lb_items_SelectedIndexChanged);

            this.msg_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.msg_lbl.AutoSize = true;
            this.msg_lbl.Location = new System.Drawing.Point(35, 264);
            this.msg_lbl.Name = "msg_lbl";
            this.msg_lbl.Size = new System.Drawing.Size(26, 13);
            this.msg_lbl.TabIndex = 24;
            this.msg_lbl.Tag = "";
            this.msg_lbl.Text = "msg";

            this.error_pb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.error_pb.BackColor = System.Drawing.Color.Transparent;
            this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.error_pb.Location = new System.Drawing.Point(12, 264);
            this.error_pb.Name = "error_pb";
            this.error_pb.Size = new System.Drawing.Size(14, 14);
            this.error_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error_pb.TabIndex = 25;
            this.error_pb.TabStop = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 322);
            this.Controls.Add(this.msg_lbl);
            this.Controls.Add(this.error_pb);
            this.Controls.Add(this.items_lb);
            this.Controls.Add(this.item_lbl);
            this.Controls.Add(this.offer_lbl);
            this.Controls.Add(this.order_lbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AthC3dRenumberListDlg";
            this.Text = "Übersicht";
            this.Controls.SetChildIndex(this.order_lbl, 0);
            this.Controls.SetChildIndex(this.offer_lbl, 0);
            this.Controls.SetChildIndex(this.item_lbl, 0);
            this.Controls.SetChildIndex(this.items_lb, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.error_pb, 0);
            this.Controls.SetChildIndex(this.msg_lbl, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion ------------------------------------------------------------------------------------------


    }
}
