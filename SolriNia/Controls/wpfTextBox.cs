/*
 * A WPF TextBox for typed input: a type (kString, kInt, kFloat, kAngle) and bit flags decide how
 * the stored value m_Val is displayed and how the typed text is checked. Callers configure it
 * through setEditFlags, setLUnits or setMinMax, write a value with setVal, which formats it into
 * Text, and read it with getVal, which parses Text only when the user changed it. Getting focus
 * clears the modified flag. Losing focus runs validateMe, which compares the reformatted text with
 * the stored value, applies the NO_EMPTY, NO_ZERO, NO_NEG and MIN_MAX rules with a message box,
 * and then stores the new value or restores the old one.
 */
using DalreLor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;

namespace SolriNia.Controls
{
    public class WpfTextBox : System.Windows.Controls.TextBox
    {
        // Enum
        public enum type : int
        {
            /// <summary>
            /// setEditFlags(AttributeMgr, string) casts a raw int to this enum, so the order of the
            /// members (0 to 3) matters.
            /// </summary>
            kString, kInt, kFloat, kAngle
        

        };

        // Constants
        public const int NO_EMPTY = 1;
        /* Verhindert leere Eingabe. */

        public const int NO_ZERO = 2;
        /* Verhindert Nul-Eingabe. */

        public const int NO_NEG = 4;
        /* Verhindert negative Eingabe. */

        public const int MIN_MAX = 8;
        /* Einschränken für Min/Max (implizit). */

        public const int KEYWORD = 16;

        public const int NO_ZERO_TRAIL = 32;
        /* verhindert trailing Zero. */

        public const int AUTO_PREC = 64;
        /* Autom. Präzision. NUR bei baseUnits = -1  moeglich.  */

        // Vorsicht :: Float kommt im lateingaben der cpl nicht mit um Grad definiert werden
        public const int ANGLE_IN_DEG = 128;
        /* Angle: Winkelangaben in Grad. */

        // Members
        public bool valid;

        /// <summary>
        /// Set to true only when validateMe accepts changed text; while it is false, getVal returns
        /// m_Val instead of parsing Text.
        /// </summary>
        private bool _modified;
        private WpfTextBox.type m_Type;
        private int m_Flags;
        private int m_Prec = 2;
        private lFormat m_Format = lFormat.kDecimal;
        /// <summary>
        /// Factor from base units to display units. kFloat values are multiplied by it for display
        /// and divided by it when read. Example: with scale 10, a stored 2.5 shows as 25, and a
        /// typed 25 reads back as 2.5.
        /// </summary>
        private double m_Scale = 1.0;
        /// <summary>
        /// Holds the value last passed to setVal, in base units, before scaling.
        /// </summary>
        private double m_Val;
        /// <summary>
        /// The bounds are enforced only when MIN_MAX is set, and they are compared in base units.
        /// </summary>
        private double _min;
        private double _max;

        // C'Tor.
        public WpfTextBox()
        {
            LostFocus += new RoutedEventHandler(this.validateMe);
            KeyDown += new System.Windows.Input.KeyEventHandler(this.keyPress);
            // Each focus visit starts unmodified, so a value read during editing, before LostFocus
            // has validated it, still comes from m_Val.
            GotFocus += new RoutedEventHandler(this.Focus);
        }

        // eine Methode für getEditType!
        public WpfTextBox.type getEditType()
        {
            return this.m_Type;
        }

        // soll die Methode setEditFlags mit dem Parameter wpfEditProp ersetzen
        public void setEditFlags(wpfEditProp prop)
        {
            this.m_Type = prop.type;
            this.m_Prec = prop.prec;
            this.m_Flags = prop.flag;
            this.m_Format = prop.format;
            this.m_Scale = 1.0;
            double scale = 1.0;
            // m_Scale takes whatever factor this call leaves in scale, starting from 1.0; the min
            // and max bounds are not touched here.
            Main.acad_unit_cv(ref scale, prop.baseUnits, prop.dispUnits);
            this.m_Scale = scale;
        }

        public bool setEditFlags(AttributeMgr mgr, string clue)
        {
            int val = 0;
            double min = 0;
            double max = 0;
            wpfEditProp wpfProp = new wpfEditProp();
            // If the attribute lookup fails, the method returns false and changes nothing.
            if (!mgr.get_edit_flags(clue, ref val, ref wpfProp.prec, ref wpfProp.flag,
                ref wpfProp.baseUnits, ref wpfProp.dispUnits, ref min, ref max))
                return false;

            wpfProp.type = (type)val;
            setEditFlags(wpfProp);
            // setEditFlags has already stored the flags; the bounds are copied only when MIN_MAX
            // is among them, otherwise any earlier bounds stay.
            if ((wpfProp.flag & MIN_MAX) > 0)
            {
                _min = min;
                _max = max;
            }
            return true;
        }

        // eine Methode für setEditFlags
        public void setEditFlags(WpfTextBox.type t, int prec, int flag)
        {
            // Only the type, precision and flags change; the format and scale are kept.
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
            double scale = 1.0;
            if (Main.acad_unit_cv(ref scale, baseUnits))
            {
                m_Scale = scale;
                return true;
            }
            return false;
        }

        public bool setLUnits(lUnit baseUnits, lUnit DispUnits)
        {
            double scale = 1.0;
            if (Main.acad_unit_cv(ref scale, baseUnits, DispUnits))
            {
                m_Scale = scale;
                return true;
            }
            return false;
        }

        public void setMinMax(double min, double max)
        {
            // Turns on MIN_MAX and orders the bounds, so setMinMax(10, 2) gives the range 2 to 10.
            m_Flags |= MIN_MAX;
            _min = Math.Min(min, max);
            _max = Math.Max(min, max);
        }

        public bool getVal(ref double val)
        {
            // String boxes have no numeric value. An unmodified box returns m_Val exactly, which
            // avoids the rounding of the displayed text.
            if (m_Type == type.kString) return false;
            // return old value, if not modified
            if (!_modified)
            {
                val = m_Val;
                return true;
            }

            double newVal = Main.cplAtoF(this.Text);
            switch (m_Type)
            {
                case type.kInt:
                    val = newVal;
                    break;
                case type.kFloat:
                    val = newVal / m_Scale;
                    break;
                case type.kAngle:
                    // Typed angles pass through Main.gRad unless ANGLE_IN_DEG is set, in which
                    // case the parsed number is returned as typed.
                    val = ((m_Flags & ANGLE_IN_DEG) != 0) ? (newVal) : (Main.gRad(newVal));
                    break;
            }
            return true;
        }

        public bool getVal(ref int val)
        {
            if (m_Type == type.kString) return false;
            // return old value, if not modified
            if (!_modified)
            {
                val = (int)(m_Val);
                return true;
            }
            // The cast truncates toward zero: a parsed 7.9 gives 7 and -7.9 gives -7.
            val = (int)Main.cplAtoF(this.Text);
            return true;
        }

        public void setVal(double d)
        {
            string t = "";
            // A kString box matches no case, so setVal leaves both Text and m_Val unchanged.
            switch (m_Type)
            {
                case WpfTextBox.type.kFloat:
                    formatVal(ref t, d * m_Scale);
                    this.Text = t;
                    m_Val = d;
                    break;
                case WpfTextBox.type.kInt:
                    formatVal(ref t, d);
                    this.Text = t;
                    m_Val = d;
                    break;
                case WpfTextBox.type.kAngle:
                    formatVal(ref t, d);
                    this.Text = t;
                    m_Val = d;
                    break;
            }
        }

        // soll die Werte in einem gewünschten Format anzeigen, z.B wenn
        // der gewünschte Wert noch nicht eingegeben wurde.
        private void formatVal(ref string s, double d)
        {
            // kInt truncates, kFloat uses the precision and format rules below, and kAngle appends
            // a degree sign; for kString, s comes back unchanged.
            switch (m_Type)
            {
                case WpfTextBox.type.kInt:
                    s = ((int)d).ToString();
                    return;
                case WpfTextBox.type.kFloat:
                    int prec = m_Prec;
                    lFormat format = m_Format;
                    // AUTO_PREC chooses lUnit.Automatic instead of lUnit.Unrestricted when
                    // Main.precision derives the precision.
                    if ((int)(m_Flags & AUTO_PREC) != 0)
                    {
                        prec = Main.precision(m_Prec, lUnit.Automatic, format);
                    }
                    else
                    {
                        prec = Main.precision(m_Prec, lUnit.Unrestricted, format);
                    }
                    switch (format)
                    {
                        case lFormat.kArchitect:
                            prec = Math.Min(8, prec);
                            // Precision is capped at 8 so the shift stays small; a nonzero value
                            // below 1/2^prec is written in another format. Example: prec 4 gives a
                            // threshold of 1/16 = 0.0625, so 0.05 switches format while 0 does
                            // not.
                            if (Math.Abs(d) > 0.0 && Math.Abs(d) < 1.0 / (1 << prec))
                                format = lFormat.kEngineering;
                            break;
                        case lFormat.kFractional:
                            prec = Math.Min(8, prec);
                            if (Math.Abs(d) > 0.0 && Math.Abs(d) < 1.0 / (1 << prec))
                                format = lFormat.kDecimal;
                            break;
                    }
                    Main.cplRtoS(ref s, d, format, prec);
                    break;
                case WpfTextBox.type.kAngle:
                    // Angles are always written in decimal with m_Prec digits, passing through
                    // Main.gDeg unless ANGLE_IN_DEG is set.
                    Main.cplRtoS(ref s, (m_Flags & ANGLE_IN_DEG) != 0 ? d : Main.gDeg(d), lFormat.kDecimal, m_Prec);
                    s += "°";
                    break;
            }
        }

        private void Focus(object sender, EventArgs e)
        {
            this._modified = false;
        }

        public bool isEmpty()
        {
            // A box holding only whitespace counts as empty.
            return this.Text.Trim().Length == 0;
        }

        public void validateMe(object sender, RoutedEventArgs e)
        {
            string text = ((WpfTextBox)sender).Text;

            double oldVal = Main.cplAtoF(this.Text);
            // For number types the typed text is replaced by its formatted form, so input that
            // formats the same as the stored value counts as unchanged. Example: a kInt holding 5
            // with "5" typed is not modified.
            formatVal(ref text, oldVal);
            string oldText = m_Val.ToString();
            if (m_Type == WpfTextBox.type.kFloat)
            {
                oldText = "";
                // kFloat compares against the stored value scaled to display units and formatted
                // the same way.
                formatVal(ref oldText, m_Val * m_Scale);
            }
            // If the reformatted text equals the stored value as shown, no check runs and
            // _modified stays false.
            _modified = (text != oldText);
            if (!_modified) return;

            // The checks run in order, and only the first one that fails shows a message.
            valid = true;
            if (m_Type == WpfTextBox.type.kString)
            {
                if ((this.m_Flags & NO_EMPTY) != 0 && this.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(Main.msgGet("CPL022", "Eintragung notwendig"), Main.msgGet("CPL001", "Fehler"),
                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    valid = false;
                }
            }
            else
            {
                double t = 0;
                // _modified is already true here, so getVal parses the current Text.
                getVal(ref t);
                if ((this.m_Flags & NO_EMPTY) != 0 && isEmpty())
                {
                    System.Windows.Forms.MessageBox.Show(Main.msgGet("CPL022", "Eintragung notwendig"), Main.msgGet("CPL001", "Fehler"),
                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    valid = false;
                }
                else if ((this.m_Flags & NO_ZERO) != 0 && t == 0.0)
                {
                    System.Windows.Forms.MessageBox.Show(Main.msgGet("CPL023", "Wert darf nicht Null sein"), Main.msgGet("CPL001", "Fehler"),
                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    valid = false;
                }
                else if ((this.m_Flags & NO_NEG) != 0 && t < 0.0)
                {
                    System.Windows.Forms.MessageBox.Show(Main.msgGet("CPL024", "Wert darf nicht negativ sein"), Main.msgGet("CPL001", "Fehler"),
                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    valid = false;
                }
                else if ((this.m_Flags & MIN_MAX) != 0 && t < _min)
                {
                    string strMin = "";
                    formatVal(ref strMin, m_Type == WpfTextBox.type.kFloat ? _min * m_Scale : _min);
                    System.Windows.Forms.MessageBox.Show(Main.msgGet("CPL_MFC_0001", "Wert darf nicht kleiner sein als") + " " + strMin, Main.msgGet("CPL001", "Fehler"),
                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    valid = false;
                }
                else if ((this.m_Flags & MIN_MAX) != 0 && t > _max)
                {
                    string strMax = "";
                    formatVal(ref strMax, m_Type == WpfTextBox.type.kFloat ? _max * m_Scale : _max);
                    System.Windows.Forms.MessageBox.Show(Main.msgGet("CPL_MFC_0002", "Wert darf nicht größer sein als") + " " + strMax, Main.msgGet("CPL001", "Fehler"),
                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    valid = false;
                }

                if (valid)
                {
                    // A valid value is stored through setVal, which also reformats Text; a blank
                    // box without NO_EMPTY keeps its blank text and the old m_Val.
                    if ((this.m_Flags & NO_EMPTY) != 0 || !isEmpty())
                        setVal(t);
                }
                else
                    setVal(m_Val);
            }

            if (!valid)
            {
                if (e != null) e.Handled = true;
                // _modified stays false after a rejection, so getVal returns the restored m_Val.
                this._modified = false;
                return;
            }
            this._modified = true;
        }

        // Handler für Tastendruck.
        private void keyPress(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Return is swallowed and replaced by a Tab keystroke sent through WinForms
                // SendKeys to the active window.
                SendKeys.Send("\t");
                return;
            }

            if (e.Key == Key.Escape)
            {
                // Escape is swallowed without reverting the text.
                e.Handled = true;
                return;
            }
        }
    }
}
