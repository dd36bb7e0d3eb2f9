/*
 * Shows a picker dialog over the keys of a DataItem: each key's label goes into the list on the
 * left, its slide preview into the flow panel on the right, and the current key's label into the
 * box below. DlgInit builds both views from the key list in key order and then calls defaults to
 * highlight the starting key. A single click in either view moves _curIndex, and defaults brings
 * the other view and the label in line. A double click stores the chosen key in _newSubtype, sets
 * m_ret to 1 and closes the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using DalreLor;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class DlSlideDlg : CplForm 
    {
        private string _title = "";

        private DataItem _data;

        /// <summary>
        /// Position of the highlighted key in the key list; list items, _picLst entries and picture
        /// Tags all use this same position.
        /// </summary>
        private int _curIndex;

        /// <summary>
        /// Previously highlighted position, used by defaults to clear that picture's selection; it
        /// starts at 0.
        /// </summary>
        private int _lastIndex;

        private CplDisplayImage[] _picLst;

        
        /// <summary>
        /// Holds the subtype passed in until a double click replaces it with the chosen key, so
        /// callers can read it after the dialog closes.
        /// </summary>
        public string _newSubtype = "";
        private string _hlp = "";
        
        
        
        public DlSlideDlg(String title,  DataItem data, string subtype,  String hlp)
        {
            _title = title;
            _data = data;
            _hlp = hlp;
            _newSubtype = subtype;
            Object[] os = new Object[0];
            _data.getKeyList(ref os);
            // When the passed subtype is not among the keys, the first key is shown as selected.
            _curIndex = Math.Max(0, CplArray.IndexOf(os, subtype));
            InitializeComponent();
            m_isInitialized = true;
        }
        
        public override void DlgInit()
        { 
            if (_title.Length > 0)
            {
                Text = _title;
            }
            else
            {
                Text = Main.msgGet("CPL030", "Auswahl");
            }
            m_helpTopic = _hlp;
            this.m_bez = "DL_SLIDE";
            setRscMAP();
            setHelpMAP();

            Object[] keys = new Object[0];
            _data.getKeyList(ref keys);
            
            int len = keys.Length;
            
            picsFlowLayout.Controls.Clear();
            
            _picLst = new CplDisplayImage[len];

            for (int i = 0; i < keys.Length; i++)
            {
                String label="";
                _data.get(new Object[] { keys[i], "LABEL" }, ref label);
                
                // An empty LABEL falls back to this message key, and msgGet then resolves
                // whichever key is used, returning the key itself as the default text.
                label = label.Length == 0 ? "ATH_DCL_HLBZ_079" : label;
                
                label = Main.msgGet(label, label);

                if (label.Length > 0)
                {
                    txtLv.Items.Add(label);    
                }
                 
                CplDisplayImage pb = new CplDisplayImage();
                pb.Size = new System.Drawing.Size(110, 100); 
                
                pb.Click += new EventHandler(picClick);
                pb.DoubleClick += new EventHandler(picDoubleClick);
                // The Tag stores the key position, which picClick and picDoubleClick read back
                // instead of searching _picLst.
                pb.Tag = i;
                string slb = "";
                _data.get(new Object[] { keys[i], "SLIDE" }, ref slb);
                pb.gdx().clear();
                if (slb.Length > 0)
                {
                    pb.Enabled = true;

                    // The key in parentheses is removed from the SLIDE value to get the file name;
                    // for example key "K" with slide "base(K)" gives "base.slb".
                    string sld = slb.Replace("(" + keys[i] + ")", "")+".slb";
                    
                    if(!Main.cpl_file_find(sld, ref sld)){
                        // If the slide file cannot be found, ath_wlds.slb is looked up and shown
                        // instead.
                        Main.cpl_file_find("ath_wlds.slb", ref sld);
                    }
                    
                    pb.gdx().AddDisplayList(Main.gdxImageSld((String) keys[i], sld, 0, new DataItem()));
                    
                    pb.zoomExtents();
                }
                else
                {
                    // A key without a SLIDE value still gets a picture, but it is disabled, so the
                    // two views keep the same positions.
                    pb.Enabled = false; 
                }
                _picLst[i] = pb;
                picsFlowLayout.Controls.Add(pb);
                pb.zoomExtents();
            }
                  
            // A single headerless column in Details view, sized to its content, lets each label
            // show at full width.
            txtLv.View = View.Details;
            
            txtLv.HeaderStyle = ColumnHeaderStyle.None;
            
            System.Windows.Forms.ColumnHeader col = new System.Windows.Forms.ColumnHeader();
            
            txtLv.Columns.Add(col);

            txtLv.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent); 
            
            defaults();
        }

        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));

            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            upd("RSC", this.Controls); 
        }

        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));

            HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));

            HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));

        }

        private void txtLv_Click(object sender, EventArgs e)
        {
            // defaults changes the selection itself, so the handlers return while it runs instead
            // of starting a second update.
            if (m_defaults_is_running)return;
           _lastIndex = _curIndex;
           // This needs a selected item; SelectedIndices[0] throws if the click left nothing
           // selected.
           _curIndex = txtLv.SelectedIndices[0];
            _picLst[_curIndex].Select();
            defaults();
            txtLv.Focus();
        }

        private void txtLv_DoubleClick(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            _lastIndex = _curIndex;
            _curIndex = txtLv.SelectedIndices[0]; 
            Object[] keys = new Object[0];
            // The keys are read again here so the chosen position maps to the same key order that
            // DlgInit used.
            _data.getKeyList(ref keys);
            _newSubtype = (string)keys[_curIndex];
            m_ret = 1;
            this.Close();
        }

        private void picClick(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            _lastIndex = _curIndex;
            _curIndex = (int)((CplDisplayImage)sender).Tag;
            defaults();
            _picLst[_curIndex].Focus();

        }
        
        private void picDoubleClick(object sender, EventArgs e)
        {
            // A right-button double click is ignored; the cast assumes the event arguments are
            // MouseEventArgs.
            if (m_defaults_is_running || ((MouseEventArgs)e).Button == MouseButtons.Right) return;
            _lastIndex = _curIndex;
            _curIndex = (int)((CplDisplayImage)sender).Tag;
            Object[] keys = new Object[0];
            _data.getKeyList(ref keys);
            _newSubtype = (string)keys[_curIndex];
            m_ret = 1;
            this.Close();
        }

        private void defaults()
        {
            // The handlers check this flag and return while it is set, so the selection changes
            // made below do not feed back into them.
            m_defaults_is_running = true;
            Object[] keys = new Object[0];
            _data.getKeyList(ref keys);
            string s = (string) keys[_curIndex];
            

            String label = "";
            _data.get(new Object[] { s, "LABEL" }, ref label);
            
            label = label.Length == 0 ? "ATH_DCL_HLBZ_079" : label;
           
            label = Main.msgGet(label, label);

            lblText.Text = label;
            txtLv.Select();
          

            txtLv.Items[_curIndex].Selected = true;

            txtLv.Items[_curIndex].EnsureVisible();

            // The previous picture is deselected only when _lastIndex lies inside the array; then
            // the current picture is both focused and marked as selected.
            if (_picLst.Length > _lastIndex)
            {
                _picLst[_lastIndex].Selected = false;
            }
            _picLst[_curIndex].Select();
            _picLst[_curIndex].Selected = true;


            m_defaults_is_running = false;
        }
        

    }
}
