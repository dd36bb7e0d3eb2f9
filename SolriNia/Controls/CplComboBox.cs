/*
 * Drop-down-list combo box that widens its drop-down to fit its longest item, shows the selected
 * text as a tooltip when it is wider than the control, and fills itself from a DalreLor.DataItem.
 * The three DataItem methods share one rule: a key whose text is empty gets no list entry.
 * selectDataItemKey and getDataItemKeyAtIndex recount the non-empty texts to translate between key
 * order and list order, so they must be given the same DataItem, unchanged, that addDataItemValues
 * used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
    public class CplComboBox : ComboBox
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;

        public CplComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts from the current DropDownWidth, so the drop-down only grows and never shrinks.
        /// With items measuring up to 140 pixels, 12 items, MaxDropDownItems 8 and a 17-pixel
        /// scroll bar, the width becomes 157 when it was smaller.
        /// </summary>
        private void CplComboBox_DropDown(object sender, EventArgs e)
        {
            var senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            // Each item is cast to string, so the list must hold only strings, as
            // addDataItemValues supplies.
            foreach (string s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s, font).Width
                    + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            senderComboBox.DropDownWidth = width;
        }
        /// <summary>
        /// RemoveAll runs first so that hovering over a short selection shows no tip left over from
        /// an earlier long one.
        /// </summary>
        private void CplComboBox_MouseHover(object sender, EventArgs e)
        {
            if (this.SelectedItem == null)
                return;
            string itemText = this.SelectedItem.ToString();
            Graphics g = this.CreateGraphics();
            Font font = this.Font;

            int width = (int)g.MeasureString(itemText, font).Width;

            toolTip1.RemoveAll();

            if (width > this.Width)
            {
                toolTip1.SetToolTip(this, itemText);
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
        /// <summary>
        /// With a null DataItem the key array stays empty, the loop never calls data.get, and the
        /// list is left empty.
        /// </summary>
        public void addDataItemValues(DalreLor.DataItem data)
        {
            this.Items.Clear();
            object[] keys = new object[] { };
            string tmp = "";

            if (data != null)
                data.getKeyList(ref keys);
            // Entries with empty text are skipped, so the helpers below map between list positions
            // and key positions.
            for (int ii = 0; ii < keys.Length; ii++)
            {
                tmp = "";
                data.get(keys[ii], ref tmp);
                if (tmp.Length > 0)
                {
                    this.Items.Add(tmp);
                }
            }
        }
        /// <summary>
        /// Finds the key's position and counts the non-empty texts before it. For keys A, B, C with
        /// texts "x", "", "z", key C at index 2 gives list position 1. An unknown key or an
        /// out-of-range position leaves the selection unchanged.
        /// </summary>
        public void selectDataItemKey(object key, DalreLor.DataItem data)
        {
            if (key == null)
                return;
            object[] keys = new object[] { };
            if (data != null)
                data.getKeyList(ref keys);
            if ((keys.Length > 0) && (CplArray.Contains(keys, key)))
            {
                int index = CplArray.IndexOf(keys, key);
                int pos = 0;
                string tmp;
                for (int ii = 0; ii < index; ii++)
                {
                    tmp = "";
                    data.get(keys[ii], ref tmp);
                    if (tmp.Length > 0)
                        pos++;
                }
                if (pos < this.Items.Count)
                    this.SelectedIndex = pos;
            }
        }
        /// <summary>
        /// pos starts at -1 and rises by one for each non-empty text, and the loop stops once it
        /// reaches selectedIndex. With the texts above, index 1 returns "C". A negative or
        /// too-large index returns "". Keys must be strings because of the cast.
        /// </summary>
        public string getDataItemKeyAtIndex(int selectedIndex, DalreLor.DataItem data)
        {
            object[] keys = new object[] { };
            string key = "";
            if (data != null)
                data.getKeyList(ref keys);
            int pos = -1;
            string tmp;
            for (int ii = 0; ii < keys.Length && pos < selectedIndex; ii++)
            {
                tmp = "";
                data.get(keys[ii], ref tmp);
                if (tmp.Length > 0 && ++pos == selectedIndex)
                    key = (string)keys[ii];
            }
            return key;
        }

        /// <summary>
        /// DropDownList style keeps the user from typing text that matches no key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CplComboBox
            // 
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DropDown += new System.EventHandler(this.CplComboBox_DropDown);
            this.MouseHover += new System.EventHandler(this.CplComboBox_MouseHover);
            this.ResumeLayout(false);
        }
    }
}
