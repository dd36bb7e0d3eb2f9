/*
 * Hosts one CplDisplayImage inside a WPF layout through WindowsFormsHost, passing SetGdx and
 * zoomExtents straight to it.
 */
using System.Windows.Forms.Integration;

namespace SolriNia.Controls
{
    /// <summary>
    /// Die Grafikanzeige (CplDisplayImage) in WPF-Ansichten (GdxView).
    /// </summary>
    public class BravatecDisplayImage : WindowsFormsHost
    {
        private readonly CplDisplayImage _Image = new CplDisplayImage();

        public BravatecDisplayImage()
        {
            // The host displays the WinForms control assigned as Child.
            Child = _Image;
        }

        public void SetGdx(Gdx gdx)
        {
            _Image.SetGdx(gdx);
        }

        public void zoomExtents()
        {
            _Image.zoomExtents();
        }
    }
}
