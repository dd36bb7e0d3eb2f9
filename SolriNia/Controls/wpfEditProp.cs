/*
 * Holds edit box settings: type, format, base and display units, precision (default 2) and flag.
 */
using System;
using DalreLor;

namespace SolriNia.Controls
{
    public class wpfEditProp : Object
    {
        public WpfTextBox.type type;
        public lFormat format = lFormat.lFormat_Default;
        public lUnit baseUnits = lUnit.lUnit_None;
        public lUnit dispUnits = lUnit.lUnit_None;
        public int prec = 2;
        public int flag;
    }
}
