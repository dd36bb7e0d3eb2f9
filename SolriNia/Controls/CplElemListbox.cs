/*
 * An owner-drawn list box whose items are ListBoxItem wrappers that carry an Enabled flag.
 * Disabled items are drawn in light gray without a background, and selecting one moves the
 * selection on to the next enabled item. Items must be added through Add, because Enable, the
 * selection handler and the drawing code all treat every item as a ListBoxItem.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
    public class CplElemListbox : CplListbox
    {
        private System.ComponentModel.IContainer components;

        public CplElemListbox() : base()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public class ListBoxItem
        {
            public ListBoxItem(string text) : this(text, true) { }
            string _text = "";
            bool _enabled = true;

            public ListBoxItem(string text, bool enabled)
            {
                _text = text;
                _enabled = enabled;
            }
            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }

            public bool Enabled
            {
                get { return _enabled; }
                set { _enabled = value; }
            }
            public override string ToString()
            {
                return _text;
            }
        }

        public void Add(string text)
        {
            // A line that starts with a tab gets twelve spaces in front of it, and the tab stays
            // in place.
            if (text.StartsWith("\t")) text = "            " + text;
            Items.Add(new ListBoxItem(text));
        }

        public void Enable(int index, bool val)
        {
            ((ListBoxItem)Items[index]).Enabled = val;
        }

        /// <summary>
        /// Every index must be valid. The flag is only stored here, and no redraw is requested.
        /// </summary>
        public void Enable(int[] indexLst, bool val)
        {
            foreach (int index in indexLst)
            {
                ((ListBoxItem)Items[index]).Enabled = val;
            }
        }

        private void CplListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBoxItem item = null;
            int ind = this.SelectedIndex;
            // Guards against there being no selection, in which case SelectedIndex is -1.
            if (Items.Count > 0 && ind >= 0 && ind < Items.Count) item = Items[this.SelectedIndex] as ListBoxItem;
            if (item != null && !item.Enabled)
            {
                ListBoxItem cpitem = null;
                // Searches forward from the disabled item and wraps to index 0 past the end; e.g.
                // with 4 items and item 3 disabled, index 0 is tried next. At least one item must
                // be enabled, because the loop stops only on an enabled one.
                do
                {
                    ind++;
                    if (ind >= Items.Count) ind = 0;
                    cpitem = Items[ind] as ListBoxItem;
                } while (!cpitem.Enabled);
                // This raises SelectedIndexChanged again, but the new item is enabled, so the
                // second call does nothing further.
                SetSelected(ind, true);
            }
        }

        private void CplElemListbox_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            // Each row is one font line high; OwnerDrawVariable asks for this height for every
            // item.
            e.ItemHeight = this.Font.Height;
        }

        private void CplElemListbox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                string s = Items[e.Index].ToString();
                ListBoxItem item = null;
                if (e.Index >= 0 && e.Index < Items.Count)  item = Items[e.Index] as ListBoxItem;
                
                Brush tBr = Brushes.Black;
                // Disabled rows skip DrawBackground, so they never show the selection highlight.
                if (item.Enabled)
                {
                    e.DrawBackground();
                }
                // Selected rows get white text so it stands out on the highlight drawn above.
                if (GetSelected(e.Index))
                {
                    tBr = Brushes.White;
                }
                else if (!item.Enabled)
                {
                    tBr = Brushes.LightGray;
                }
                else
                {
                    tBr = Brushes.Black;
                }
                e.Graphics.DrawString(s, e.Font, tBr, e.Bounds, StringFormat.GenericDefault);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CplElemListbox
            // 
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.CplElemListbox_MeasureItem);
            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CplElemListbox_DrawItem);
            this.SelectedIndexChanged += new System.EventHandler(this.CplListbox_SelectedIndexChanged);
            this.ResumeLayout(false);
        }
    }
}
