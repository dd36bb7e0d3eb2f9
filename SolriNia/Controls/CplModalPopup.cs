/*
 * Collapsible sections. Each CplModalPopup stacks a title button above a content group box that
 * starts hidden. GrowAndShrink auto-sizing makes the control shrink to the button while the box is
 * hidden and grow again once Expand shows it. CplModalPopup_Check adds a check box and moves the
 * button right to make room for it. CplFlowLayoutForPopup holds the sections and, through
 * UpdateView, expands the one it is given and collapses every other section among its children.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
	/// <summary>
	/// Aufklappbarer Abschnitt: InternalButton (Titel, Klick wertet der Dialog aus) und
	/// InternalGroupBox (Inhalt, nur sichtbar wenn aufgeklappt).
	/// </summary>
	public partial class CplModalPopup : UserControl
	{
		private Button m_button = new Button();
		private GroupBox m_groupBox = new GroupBox();

		public CplModalPopup()
		{
			this.SuspendLayout();
			m_button.Name = "InternalButton";
			m_button.Location = new Point(3, 0);
			m_button.Size = new Size(300, 23);
			m_button.TabIndex = 0;
			m_button.ImageAlign = ContentAlignment.MiddleRight;
			m_groupBox.Name = "InternalGroupBox";
			m_groupBox.Location = new Point(3, 26);
			m_groupBox.Size = new Size(300, 100);
			m_groupBox.TabIndex = 1;
			m_groupBox.TabStop = false;
			// A new section shows only its title until Expand is called.
			m_groupBox.Visible = false;
			this.Controls.Add(m_button);
			this.Controls.Add(m_groupBox);
			this.AutoSize = true;
			// GrowAndShrink lets the control's size follow its visible children, so Expand and
			// Collapse resize the section and the flow panel reflows the sections below it.
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Content serialization makes the designer write the properties of the inner button rather
		/// than replace the button itself.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Button InternalButton { get { return m_button; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GroupBox InternalGroupBox { get { return m_groupBox; } }

		/// <summary>
		/// The same group box as InternalGroupBox, under a second name.
		/// </summary>
		public GroupBox gb { get { return m_groupBox; } }

		//!< aufklappen
		public void Expand()
		{
			m_groupBox.Visible = true;
		}

		//!< zuklappen
		public void Collapse()
		{
			m_groupBox.Visible = false;
		}
	}

	/// <summary>
	/// Abschnitt mit zusaetzlichem Schalter InternalCheckBox vor dem Titel.
	/// </summary>
	public partial class CplModalPopup_Check : CplModalPopup
	{
		private CheckBox m_checkBox = new CheckBox();

		public CplModalPopup_Check()
		{
			m_checkBox.Name = "InternalCheckBox";
			m_checkBox.Location = new Point(3, 5);
			m_checkBox.Size = new Size(15, 14);
			m_checkBox.TabIndex = 2;
			// The button is moved to x 24 to clear the 15-wide check box at x 3.
			InternalButton.Location = new Point(24, 0);
			this.Controls.Add(m_checkBox);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CheckBox InternalCheckBox { get { return m_checkBox; } }
	}

	/// <summary>
	/// Traeger der Abschnitte: immer ist hoechstens einer aufgeklappt.
	/// </summary>
	public partial class CplFlowLayoutForPopup : FlowLayoutPanel
	{
		//!< popup aufklappen, alle anderen zuklappen
		public void UpdateView(CplModalPopup popup)
		{
			foreach (Control c in this.Controls)
			{
				// Children that are not sections are skipped, so other controls in the panel keep
				// their visibility.
				CplModalPopup p = c as CplModalPopup;
				if (p == null)
					continue;
				// This is a reference comparison, so a null popup matches no section and every
				// section collapses, which is what CloseAll relies on.
				if (p == popup)
					p.Expand();
				else
					p.Collapse();
			}
		}

		//!< alle zuklappen
		public void CloseAll()
		{
			UpdateView(null);
		}
	}
}
