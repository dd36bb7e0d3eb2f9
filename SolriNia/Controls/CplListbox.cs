/*
 * A list box that formats numbers for display from a value type, precision and display format held
 * in its fields. setEditFlags loads these settings from an AthListboxProp. The custom Insert turns
 * a value into text with string.Format in decimal mode, or with formatVal otherwise, which calls
 * the DalreLor.Main formatting routines. AlignmentPoint then switches to a monospaced font and
 * pads each entry so the decimal points line up.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
    public class CplListbox : ListBox
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Decimal places used by Insert and formatVal.
        /// </summary>
        private int m_Prec = 2;
        private DalreLor.lFormat m_Format = DalreLor.lFormat.kDecimal;
        /// <summary>
        /// Conversion factor between the property's base and display units; setEditFlags resets it
        /// to 1.0 and then passes it by reference to acad_unit_cv.
        /// </summary>
        private double m_Scale = 1.0;
        private type m_Type;
        public enum type { kString=0, kFloat, kAngle, kInt }

        public CplListbox()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public void setEditFlags(AthListboxProp prop)
        {
            m_Type = prop.type;
            m_Prec = prop.prec;
            m_Format = prop.format;
            m_Scale = 1.0;
            DalreLor.Main.acad_unit_cv(ref m_Scale, prop.baseUnits, prop.dispUnits);
        }

        public void setFormat(DalreLor.lFormat f)
        {
            m_Format = f;
        }

        private void formatVal(ref string s, double d)
        {
            DalreLor.lFormat format;
            int prec;
            switch (m_Type)
            {
                case type.kInt:
                    {
                        // The cast truncates toward zero: 2.7 gives "2" and -2.7 gives "-2".
                        s = ((int)d).ToString();
                        return;
                    }
                case type.kFloat:
                    {
                        format = this.m_Format;
                        prec = DalreLor.Main.precision(this.m_Prec, DalreLor.lUnit.kUnknown, format);
                        switch (format)
                        {
                            case DalreLor.lFormat.kArchitectural:
                                {
                                    // Precision is capped at 8 fraction bits. With prec 4 the
                                    // smallest step is 1/16 = 0.0625, so a nonzero value such as
                                    // 0.03 falls below it and is shown in engineering format
                                    // instead.
                                    prec = Math.Min(8, prec);
                                    if (Math.Abs(d) > 0.0 && Math.Abs(d) < 1.0 / (1 << prec))
                                    {
                                        format = DalreLor.lFormat.kEngineering;
                                        break;
                                    }
                                    break;
                                }
                            case DalreLor.lFormat.kFractional:
                                {
                                    // Same limit as above; nonzero values below the smallest
                                    // fraction step are shown as decimals instead.
                                    prec = Math.Min(8, prec);
                                    if (Math.Abs(d) > 0.0 && Math.Abs(d) < 1.0 / (1 << prec))
                                    {
                                        format = DalreLor.lFormat.kDecimal;
                                        break;
                                    }
                                    break;
                                }
                        }
                        DalreLor.Main.cplRtoS(ref s, d, format, prec);
                        return;
                    }
                case type.kAngle:
                    {
                        // Angles are converted with gDeg and always printed as a decimal with
                        // m_Prec places, ignoring m_Format, then given a degree sign.
                        DalreLor.Main.cplRtoS(ref s, DalreLor.Main.gDeg(d), DalreLor.lFormat.kDecimal, this.m_Prec);
                        s += "°";
                        return;
                    }
                default:
                    {
                        // For kString, s is left as it was passed in.
                        return;
                    }
            }
        }

		public void Insert(int index, object item, bool nullVisible)
		{
			// overriden version ist fuer dezimalzahlen auf immer 2 nachkommstellen ausgelegt
			// zur vereinfachung/absicherung machen wir eine neue insert methode die auch anderes
			// zahlen formate darstellen kann
			// einstellungen wie genauigkeit werden ueber properties vom control eingestellt
			string s = "";
			// Builds a custom format with m_Prec decimals. For 2 places this is "{0:0.00}" when
			// nullVisible is set (1.5 becomes "1.50") or "{0:0.##}" otherwise (1.5 becomes "1.5").
			string fmt = "{0:0.";
			for(int i = 0; i < this.m_Prec; i++)
				fmt += nullVisible ? "0" : "#";
			fmt += "}";
			if(this.m_Format == DalreLor.lFormat.kDecimal)
			{
				s = string.Format(fmt, item);
			}
			else
			{
				// Outside decimal format the item must be a boxed double, because it is unboxed
				// directly.
				this.formatVal(ref s, (double)item);
			}
            // The list stores the formatted string, not the original value.
            Items.Insert(index, s);
		}

        public void AlignmentPoint()
        {
            // Nothing changes, neither the font nor the padding, when the drawing's insert units
            // are millimetres.
            if (DalreLor.Main.acad_insunit() == DalreLor.lUnit.kMillimeters) return;
            string[] favorites = { "Monospac821 BT", "Lucida Console", "Consolas", "Courier New" };
            System.Drawing.Text.InstalledFontCollection col = new System.Drawing.Text.InstalledFontCollection();
            FontFamily[] families = col.Families;
            bool fontFound = false;
            // The outer loop runs over the installed families, so the first match in installation
            // order wins rather than the first name in favorites. If none is installed, the font
            // stays as it was.
            for (int i = 0; i < families.Length; i++)
            {
                foreach (string name in favorites)
                {
                    if (families[i].Name == name)
                    {
                        this.Font = new Font(families[i].Name, 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        fontFound = true;
                        break;
                    }
                }
                if (fontFound) break;
            }

            // Padding is applied only when there are at least two entries.
            if (this.Items.Count > 1)
            {
                for (int i = 0; i < this.Items.Count; ++i)
                {
                    string z = this.Items[i].ToString();
                    int kp = z.IndexOf(".");
                    string s1 = "";
                    string s2 = "";
                    if (kp == -1)
                    {
                        z = z.PadLeft(5);
                    }
                    else
                    {
                        s1 = z.Substring(0, kp);
                        s2 = z.Substring(kp + 1, z.Length - (kp + 1));
                        // The integer part is padded left to 5 and the fraction right to 5, so the
                        // points line up in a monospaced font: "12.5" becomes "   12.5    ".
                        z = s1.PadLeft(5) + "." + s2.PadRight(5);
                    }
                    this.Items[i] = z;
                }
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
            components = new System.ComponentModel.Container();
        }

    }
}
