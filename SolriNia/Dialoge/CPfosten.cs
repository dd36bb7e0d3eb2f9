/*
 * Holds a label, a height and a width as strings, each tied by a CfgMapper attribute to an entry
 * of the "MULLION" section with index 1 under "*FRONT_TEST*". The backing fields start as empty
 * strings, so each getter returns "" rather than null until a value is set.
 */
namespace SolriNia.Dialoge
{
    public class CPfosten
    {
        [CfgMapper(new object[] { "*FRONT_TEST*", "MULLION", 1, "LABEL" })]
        public string Label
        {
             get { return _label; }
             set { _label = value; }
        }
        [CfgMapper(new object[] { "*FRONT_TEST*", "MULLION", 1, "HEIGHT" })]
        public string Height
        {
             get { return _height; }
             set { _height = value; }
        }
        [CfgMapper(new object[] { "*FRONT_TEST*", "MULLION", 1, "WIDTH" })]
        public string Width
        {
             get { return _width; }
             set { _width = value; }
        }

        private string _label = "";
        private string _height = "";
        private string _width = "";

        public CPfosten()
        {
        }
    }

}
