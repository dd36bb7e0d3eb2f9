/*
 * Provides a TextBox that edits a string, integer, float or angle value, with cplEditProp carrying
 * its settings. The setEditFlags overloads, setLUnits and setMinMax set type, precision, flag
 * bits, format, display scale and limits. setVal stores the value in m_Val and writes formatted
 * text, and getVal returns m_Val until the user edits, then parses Text. Entering the box clears
 * Modified, Return becomes Tab, and Validating runs validateMe, which checks the flags and then
 * reformats a valid entry or restores the last stored value.
 */
using System;
using System.Windows.Forms;
using DalreLor;


namespace SolriNia.Controls
{
	/// <summary>
	/// Settings applied in one call by setEditFlags(cplEditProp); flag combines the cplTextBox bit
	/// constants.
	/// </summary>
	public class cplEditProp
	{
		public cplTextBox.type type;
		public int flag;
		public lFormat format = lFormat.DEZIMAL;
		public lUnit baseUnits = lUnit.NONE;
		public lUnit dispUnits = lUnit.NONE;
		public int prec = 2;
	}

	public partial class cplTextBox : TextBox
	{
		// Edit flags
		public const int NO_EMPTY = 1;
		public const int NO_ZERO = 2;
		public const int NO_NEG = 4;
		public const int MIN_MAX = 8;
		public const int KEYWORD = 16;
		public const int NO_ZERO_TRAIL = 32;
		public const int AUTO_PREC = 64;
		public const int ANGLE_IN_DEG = 128;

		public enum type { kString, kInt, kFloat, kAngle }
		public bool valid;
		private type m_Type;
		private int  m_Flags;
		private int  m_Prec = 2;
		/// <summary>
		/// Last value passed to setVal, in base units (radians for angles without ANGLE_IN_DEG),
		/// returned by getVal while the text is unmodified.
		/// </summary>
		private double m_Val;
		/// <summary>
		/// Factor from base to display units: with 1000, setVal(2.5) shows 2500 and reading "2500"
		/// gives 2.5.
		/// </summary>
		private double m_Scale = 1;
		/// <summary>
		/// Limits in base units, checked only when MIN_MAX is set.
		/// </summary>
		private double _min;
		private double _max;
		private lFormat  m_Format = lFormat.DEZIMAL;
		
		public cplTextBox() 
		{
			Validating+=new System.ComponentModel.CancelEventHandler(validateMe);
			KeyPress+=new KeyPressEventHandler(keyPress);
			Enter += new EventHandler(Focus);
		}

		public type getEditType() 
		{
			return m_Type; 
		}

		public void setEditFlags(cplEditProp prop)
		{
			m_Type		= prop.type ;
			m_Prec		= prop.prec ;
			m_Flags		= prop.flag ;
			m_Format	= prop.format;
			// Reset to 1 so no earlier scale is passed into the conversion.
			m_Scale		= 1;

			DalreLor.Main.acad_unit_cv(ref m_Scale, prop.baseUnits, prop.dispUnits);
		}

		public bool setEditFlags(AttributeMgr mgr, string clue)
		{
			int type = 0;
			double min = 0, max = 0;
			cplEditProp prop = new cplEditProp();

			// Returns false, leaving the control unchanged, when the manager yields no edit flags
			// for the clue.
			if (!mgr.get_edit_flags(clue, ref type, ref prop.prec, ref prop.flag,
			   ref prop.baseUnits, ref prop.dispUnits, ref min, ref max))
			   return false;

			prop.type = (cplTextBox.type)(type);

			setEditFlags(prop);

			// Limits are copied only with MIN_MAX and, unlike setMinMax, are not reordered.
			if ((prop.flag & MIN_MAX) > 0) {
				_min = min;
				_max = max;
			}
			return true;
		}

		public void setEditFlags(type t, int prec, int flag)
		{
			// Format, scale and limits keep their current values.
			this.m_Type = t; 
			this.m_Prec = prec; 
			this.m_Flags = flag;
		}

		public void setFormat(lFormat f)
		{
			m_Format = f;
		}

		public bool setLUnits(lUnit baseUnits)
		{
			double scale = 1;

			// m_Scale changes only when the conversion succeeds.
			if (DalreLor.Main.acad_unit_cv(ref scale, baseUnits)) {
				m_Scale = scale;
				return true;
			}
			return false;
		}

		public bool setLUnits(lUnit baseUnits, lUnit DispUnits)
		{
			double scale = 1;

			if (DalreLor.Main.acad_unit_cv(ref scale, baseUnits, DispUnits)) {
				m_Scale = scale;
				return true;
			}
			return false;
		}

		public void setMinMax(double min, double max)
		{
			m_Flags |= MIN_MAX;
			// Stored in order, so setMinMax(10, 2) gives _min 2 and _max 10.
			_min = Math.Min(min, max);
			_max = Math.Max(min, max);
		}

		public bool getVal(ref double val)
		{
			if (m_Type == type.kString) return false;

			// Untouched text returns the stored value instead of reparsing the formatted text.
			if (!Modified) {
				val = m_Val;
				return true;
			}

			double d = DalreLor.Main.cplAtoF(Text);

			switch (m_Type) {
				case type.kInt:		val = d;					break;
				case type.kFloat:	val = d / m_Scale;			break;
				// Typed degrees become radians unless ANGLE_IN_DEG is set.
				case type.kAngle:	val = ((m_Flags & ANGLE_IN_DEG) > 0) ? d : DalreLor.Main.gRad(d); break;
			}
			return true;
		}

		public bool getVal(ref int val)
		{
			if (m_Type == type.kString) return false;

			if (!Modified) {
				val = (int)m_Val;
				return true;
			}

			// Truncates and, unlike the double overload, applies neither scale nor angle
			// conversion.
			val = (int)DalreLor.Main.cplAtoF(this.Text);

			return true;
		}

		public void setVal(double d)
		{
			string str = "";

			// For kString no case matches, so Text and m_Val stay unchanged.
			switch (m_Type) {
				case type.kInt:
					formatVal(ref str, d);
					Text = str;
					m_Val = d;
					break;

				case type.kFloat:
					formatVal(ref str, d * m_Scale);
					Text = str;
					m_Val = d;
					break;

				case type.kAngle:
					formatVal(ref str, d);
					Text = str;
					m_Val = d;
					break;
			}

		}

		void formatVal(ref string s, double d)
		{
			int iPrec;
			lFormat iForm;

			switch (m_Type) {
				case type.kInt:
					s = ((int)(d)).ToString();
					break;

				case type.kFloat:
					iPrec = m_Prec;
					iForm = m_Format;

					if ((m_Flags & AUTO_PREC) > 0)
						 iPrec = DalreLor.Main.precision(m_Prec, lUnit.NONE, iForm);
					else iPrec = DalreLor.Main.precision(m_Prec, lUnit.METER, iForm);

					// Format 
					switch(m_Format) {
						case lFormat.BRUCH:			// Bruch 
							// A nonzero value below 1/2^iPrec falls back to another format, e.g.
							// 0.03 with iPrec 4 (below 1/16) uses DEZIMAL; INGENIEUR uses SWISS
							// instead.
							iPrec = Math.Min(8, iPrec);
							if (Math.Abs(d) > 0 && Math.Abs(d) < 1.0 / (1 << iPrec))
								iForm = lFormat.DEZIMAL;
							break;
						case lFormat.INGENIEUR:		// Ingenieur
							iPrec = Math.Min(8, iPrec);
							if (Math.Abs(d) > 0 && Math.Abs(d) < 1.0 / (1 << iPrec))
								iForm = lFormat.SWISS;
							break;
					}

					DalreLor.Main.cplRtoS(ref s, d, iForm, iPrec);
					break;
					
				case type.kAngle:
					// Radians are shown as degrees unless ANGLE_IN_DEG is set.
					DalreLor.Main.cplRtoS(ref s, ((m_Flags & ANGLE_IN_DEG) > 0) ? d : DalreLor.Main.gDeg(d), lFormat.DEZIMAL, m_Prec);
					s += "°";
					break;
			}
		}

		void Focus(object sender, System.EventArgs e)
		{
			// Makes getVal return m_Val and validateMe do nothing until the user types.
			Modified = false;
		}

		public bool isEmpty()
		{
			return Text.Trim().Length == 0;
		}

		// validate:
		public void validateMe(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double d = 0;

			if (Modified == false) return;

			valid = true;

			if (m_Type == type.kString) {
				if ((m_Flags & NO_EMPTY) > 0 && Text.Length == 0) {
					MessageBox.Show(DalreLor.Main.msgGet("CPL022", "Eintragung notwendig"), 
						            DalreLor.Main.msgGet("CPL001", "Fehler"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Stop);
					valid = false;
				}
			}
			else {
				getVal(ref d);
				// Checks run in order; only the first failing one shows a message.
				if ((m_Flags & NO_EMPTY) > 0 && isEmpty()) {
					MessageBox.Show(DalreLor.Main.msgGet("CPL022", "Eintragung notwendig"), 
						            DalreLor.Main.msgGet("CPL001", "Fehler"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Stop);
					valid = false;
				}
				else if ((m_Flags & NO_ZERO) > 0 && d == 0) {
					MessageBox.Show(DalreLor.Main.msgGet("CPL023", "Wert darf nicht Null sein"), 
						            DalreLor.Main.msgGet("CPL001", "Fehler"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Stop);
					valid = false;
				}
				else if ((m_Flags & NO_NEG) > 0 && d < 0) {
					MessageBox.Show(DalreLor.Main.msgGet("CPL024", "Wert darf nicht negativ sein"), 
						            DalreLor.Main.msgGet("CPL001", "Fehler"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Stop);
					valid = false;
				}
				else if ((m_Flags & MIN_MAX) > 0 && d < _min) {
					string s = "";
					// Float limits are scaled to display units so the message matches what the
					// user typed.
					formatVal(ref s, m_Type == type.kFloat ? _min * m_Scale : _min);
					MessageBox.Show(DalreLor.Main.msgGet("CPL_MFC_0001", "Wert darf nicht kleiner sein als") + " " + s, 
						            DalreLor.Main.msgGet("CPL001", "Fehler"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Stop);
					valid = false;
				}
				else if ((m_Flags & MIN_MAX) > 0 && d > _max) {
					string s = "";
					formatVal(ref s, m_Type == type.kFloat ? _max * m_Scale : _max);
					MessageBox.Show(DalreLor.Main.msgGet("CPL_MFC_0002", "Wert darf nicht größer sein als") + " " + s, 
						            DalreLor.Main.msgGet("CPL001", "Fehler"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Stop);
					valid = false;
				}

				// valid => neu formatieren
				if (valid) {
					// Empty text stays empty unless NO_EMPTY is set.
					if ((m_Flags & NO_EMPTY) > 0 || !isEmpty()) {
						setVal(d);
					}
				}
				else { // war invalid => alten Wert wieder setzen
					// Restores the text from the last value stored by setVal.
					setVal(m_Val);
				}
			}

			if (!valid) {
				// Cancel keeps focus in the box; clearing Modified makes getVal return the
				// restored m_Val.
				if (e != null) e.Cancel = true;
				Modified = false;
			}
			else {
				// Stays set after a valid edit, so getVal parses the reformatted text.
				Modified = true;
			}
		}

		void keyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13) // Return
			{
				e.Handled = true;
				// Moves focus to the next control, which raises Validating on this box.
				SendKeys.Send("\t");
			}
			else if (e.KeyChar == 27) // Esc
				e.Handled = true;
		}
	}
}
