/*
 * Holds preview rendering settings: image size, background colour, view direction and a coordinate
 * flag that starts off.
 */
using System.Drawing;

namespace SolriNia
{
    //!< Blickrichtung der Vorschau
    public enum GdxView { SE, BarViewNorm, NormViewLeft }

    public class PreviewOptions
    {
        public PreviewOptions()
        {
            Coord = false;
        }

        public Size Size { get; set; }

        public DalreLor.Color BackgroundColor { get; set; }

        public GdxView View { get; set; }

        public bool Coord { get; set; }

    }
}
