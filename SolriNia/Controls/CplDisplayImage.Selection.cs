using System.Windows.Forms;

namespace SolriNia.Controls
{
    public partial class CplDisplayImage
    {
        /// <summary>
        /// Markierung der gewählten Fläche (Auswahl in DlSlideDlg): eingelassener Rahmen.
        /// </summary>
        public bool Selected
        {
            get { return BorderStyle == BorderStyle.Fixed3D; }
            set { BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; }
        }
    }
}
