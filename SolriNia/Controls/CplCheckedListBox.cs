using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
	// A CheckedListBox allowing some items to be disabled
	public class CplCheckedListBox : CheckedListBox
	{

		private System.ComponentModel.IContainer components;

		// A new CheckedListBoxItem type which can be disabled
		public class CheckedListBoxItem
		{
			// Constructor with default enabled value
			public CheckedListBoxItem(string text)
				: this(text, true) { }

			private string m_text = "";
			private bool m_enabled = true;

			// Constructor
			public CheckedListBoxItem(string text, bool enabled)
			{
				m_text = text;
				m_enabled = enabled;
			}

			// Text display property used for label in the list
			public string Text
			{
				get { return m_text; }
				set { m_text = value; }
			}

			// Whether this item is selectable or not
			public bool Enabled
			{
				get { return m_enabled; }
				set { m_enabled = value; }
			}

			// Returns the text property of the item for display
			public override string ToString()
			{
				return m_text;
			}

		} // class CheckedListBoxItem

		public CplCheckedListBox()
		{
			InitializeComponent();
		}

		// Paint
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		// Draw Item
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Get the item if the index is within the list
			CplCheckedListBox.CheckedListBoxItem item = null;
			// Drawing can be requested with index -1 or with no items, so the item is looked up
			// only when the index is in range.
			if (e.Index >= 0 && e.Index < this.Items.Count)
				item = this.Items[e.Index] as CplCheckedListBox.CheckedListBoxItem;

			DrawItemEventArgs e2 = e;

			// If the item is disabled, make it gray
			if (item != null && item.Enabled == false)
			{
				Color selectedColor = Color.Gray;

				// Only the foreground colour changes to gray; state and background stay as given,
				// so a selected disabled item still shows the selection background.
				e2 = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, selectedColor, e.BackColor);
			}

			base.OnDrawItem(e2);
		}

		// Item check
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			// Items added as plain objects are not CheckedListBoxItem, stay checkable and keep
			// normal ItemCheck handling.
			CheckedListBoxItem item = this.Items[ice.Index] as CheckedListBoxItem;
			// If the item is disabled, don't allow it to be checked
			if (item != null && item.Enabled == false)
			{
				// Setting the new value back to the current one cancels the check change; the
				// ItemCheck event is not raised for disabled items.
				ice.NewValue = ice.CurrentValue;
			}
			else
				base.OnItemCheck(ice);
		}

		// Adds an enabled item with the given text
		public void Add(string text)
		{
			this.Items.Add(new CheckedListBoxItem(text));
		}

		// Easily enable or disable an item
		public void Enable(int index, bool val)
		{
			((CheckedListBoxItem)Items[index]).Enabled = val;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CplCheckedListBox
			// 
			this.Size = new System.Drawing.Size(120, 94);
			this.ResumeLayout(false);

		}
		#endregion
	} // class CplCheckedListBox
}
